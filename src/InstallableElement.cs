/*
 * Base type for anything that can be installed and yields elements while doing so.
 */
using System.Collections.Generic;

namespace downloader {
    public abstract class InstallableElement
    {
        public abstract IEnumerable<InstallableElement> Install();
    }
}
