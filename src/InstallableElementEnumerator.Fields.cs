using System.Collections.Generic;

namespace downloader {
    public partial class InstallableElementEnumerator
    {
        internal InstallablePackage bf;
        private int bg;
        private InstallableElement bh, ba, be;
        private IEnumerable<InstallableElement> ax, ay, bb, bc;
        private IEnumerator<InstallableElement> aw, az, bd;
    }
}
