/*
 * Looks up a configuration value by key in Config.xml.
 */
namespace TreeMgeSvr
{
    public class CommentConfig
    {
        public CommentConfig()
        { }

        public static string GetConfig(string key)
        {
            if (string.IsNullOrEmpty(key)) return "";
            string xmlpath = "Config.xml";
            // GetNodeValue adds a "//" prefix, so key "A" searches "//Root//A".
            return XmlHelper.GetNodeValue(xmlpath, "Root//" + key);
        }
    }
}
