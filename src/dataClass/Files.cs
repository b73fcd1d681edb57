/*
 * Describes one file by its path, its name and a kilobyte size string for display.
 */
using System;
using System.IO;

namespace 清爽桌面.dataClass
{
    public class Files
    {
        public Files(string __location)
        {
            // Stored before the try, so Location is set even when FileInfo fails; FileName and
            // Size then stay null.
            _location = __location;
            try
            {
                FileInfo fi = new FileInfo(__location);
                _fileName = fi.Name;
                // Below 1024 bytes the integer division is 0, giving "0 KB". Otherwise the size is
                // rounded up: 2,500,000 bytes becomes 2442, shown as "2,442 KB".
                if ((fi.Length / 1024) == 0)
                    _size = "0 KB";
                else
                    _size = string.Format("{0:###,###,###} KB", Math.Ceiling((double)fi.Length / 1024));
            }
            catch { }
        }

        string _fileName;
        string _size;
        string _location;

        public string FileName
        {
            get { return _fileName; }
        }
        public string Size
        {
            get { return _size; }
        }
        public string Location
        {
            get { return _location; }
        }
    }
}
