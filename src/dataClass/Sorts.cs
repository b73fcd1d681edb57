/*
 * Holds one file category as a name and an extension list, both set only through the constructor
 * and read-only afterwards.
 */
namespace 清爽桌面.dataClass
{
    /// <summary>
    /// 文件分类：名称及以";"分隔的后缀名（例如 "jpg;png"）
    /// </summary>
    public class Sorts
    {
        public Sorts(string __name, string __ext)
        {
            _name = __name;
            _ext = __ext;
        }

        string _name;
        string _ext;

        public string Name
        {
            get { return _name; }
        }
        public string Ext
        {
            get { return _ext; }
        }
    }
}
