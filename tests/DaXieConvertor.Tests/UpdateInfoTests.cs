/*
 * Checks that UpdateInfo.Parse reads the update server's JSON reply into Enforced, Caption,
 * Message and Url.
 */
using DaXieConvertor.Utils;
using Xunit;

namespace DaXieConvertor.Tests
{
    /// <summary>
    /// 更新服务器回复的解析
    /// </summary>
    public class UpdateInfoTests
    {
        [Fact]
        public void Parse_UpdateEnforcedAndNoMessage()
        {
            UpdateInfo info = UpdateInfo.Parse("{\"enforced\": false, \"caption\": \"发现新版本\", \"message\": \"新版本 1.1.0.0\", \"url\": \"http://localhost:8765/\"}");
            Assert.False(info.Enforced);
            Assert.Equal("发现新版本", info.Caption);
            Assert.Equal("新版本 1.1.0.0", info.Message);
            Assert.Equal("http://localhost:8765/", info.Url);

            // Same keys written without spaces, so the parsing must not depend on whitespace.
            Assert.True(UpdateInfo.Parse("{\"enforced\":true,\"caption\":\"c\",\"message\":\"m\",\"url\":\"u\"}").Enforced);

            // Keys that are missing leave Enforced false and Message null rather than causing an
            // exception.
            UpdateInfo none = UpdateInfo.Parse("{\"enforced\": false}");
            Assert.False(none.Enforced);
            Assert.Null(none.Message);
        }
    }
}
