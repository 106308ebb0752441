/*
 * A package with a target folder, child elements and an optional post step, whose Install only
 * creates an enumerator bound to this package and returns it.
 */
using System;
using System.Collections.Generic;

namespace downloader {
    public class InstallablePackage : InstallableElement
    {
        public string to;
        public List<InstallableElement> Elements = new List<InstallableElement>();
        public Action pst;

        public override IEnumerable<InstallableElement> Install()
        {
            var enumerator = new InstallableElementEnumerator();
            enumerator.package = this;
            return enumerator;
        }
    }
}
