using System.Collections.Generic;

namespace downloader {
    public partial class InstallableElementEnumerator
    {
        internal InstallablePackage package;
        private int state;
        private InstallableElement current, ba, be;
        private IEnumerable<InstallableElement> ax, ay, bb, bc;
        private IEnumerator<InstallableElement> parts, firstPartItems, laterPartItems;
    }
}
