/*
 * Declares Doc, whose only member is an empty public constructor.
 */
namespace DaXieConvertor.Spirit
{
    /// <summary>
    /// 处理一段大小写转换的数据
    /// </summary>
    public class Doc
    {
        public Doc()
        {
        }
    }
}
