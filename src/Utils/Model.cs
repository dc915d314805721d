/*
 * Holds six boolean settings that ConfigMgr saves and loads with XmlSerializer.
 */
namespace DaXieConvertor.Utils
{
    [System.Serializable]
    public class ConfigInfo
    {
        /// <summary>
        /// XmlSerializer calls this constructor first, so any setting absent from the file keeps
        /// these defaults.
        /// </summary>
        public ConfigInfo()
        {
            this.AutoPlay = true;
            this.Prefix = false;
            this.JiaoZheng = false;
            this.Simple = false;
            this.Compact = false;
            this.ZhengT = true;
        }

        public bool AutoPlay { get; set; }

        public bool Prefix { get; set; }

        public bool JiaoZheng { get; set; }

        public bool Simple { get; set; }

        public bool Compact { get; set; }

        public bool ZhengT { get; set; }
    }
}
