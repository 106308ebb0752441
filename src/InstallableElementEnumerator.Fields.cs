/*
 * Enumerator state fields; InstallablePackage.Install sets package before handing the enumerator
 * out.
 */
using System.Collections.Generic;

namespace downloader {
    public partial class InstallableElementEnumerator
    {
        internal InstallablePackage package;
        private int state;
        private InstallableElement current;
        private IEnumerator<InstallableElement> parts, firstPartItems, laterPartItems;
    }
}
