/*
 * Flattens a package's parts into one lazy sequence of InstallableElement values. The first
 * MoveNext creates the package's target directory, then walks each part's Install() sequence in
 * turn and yields its items. The class is both the sequence and its cursor, so a state value
 * decides whether GetEnumerator hands out this instance or a new one over the same package. Reset
 * and Dispose do nothing.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace downloader {
    public partial class InstallableElementEnumerator : IEnumerable<InstallableElement>, IEnumerator<InstallableElement>
    {
        public void Initialize() { }
        public InstallableElementEnumerator() => Initialize();

        /// <summary>
        /// Both Current properties return the item last stored by MoveNext.
        /// </summary>
        object IEnumerator.Current
        {
            get { return current; }
        }

        public IEnumerator GetEnumerator()
        {
            // Before the first MoveNext this instance is handed out itself; after that a fresh
            // enumerator over the same package starts over.
            if (state == 0) return this;
            // Only package is copied, so the new instance does not share its position with this
            // one.
            var enumerator = new InstallableElementEnumerator();
            enumerator.package = package;
            return enumerator;
        }

        public void Reset()
        { }

        public bool MoveNext()
        {
            // State: 0 means not started, 1 means yielding from the first part's items, 2 means
            // yielding from a later part's items.
            if (state == 0)
            {
                Directory.CreateDirectory(package.to);
                parts = package.Elements.GetEnumerator();
                // A package with no parts ends at once, and only this path adds package.pst to
                // downloader.pst_done.
                if (!parts.MoveNext())
                {
                    downloader.pst_done += package.pst;
                    return false;
                }
                // Install() runs for the first part only here; later parts have it called lazily
                // in the loop below.
                firstPartItems = parts.Current.Install().GetEnumerator();
            }

            if (state == 0 || state == 1)
            {
                if (firstPartItems.MoveNext())
                {
                    current = firstPartItems.Current;
                    state = 1;
                    return true;
                }
            }
            else if (laterPartItems.MoveNext())
            {
                current = laterPartItems.Current;
                state = 2;
                return true;
            }

            // Parts whose Install() yields nothing are skipped until one yields an item or no
            // parts remain.
            while (parts.MoveNext())
            {
                laterPartItems = parts.Current.Install().GetEnumerator();
                if (laterPartItems.MoveNext())
                {
                    current = laterPartItems.Current;
                    state = 2;
                    return true;
                }
            }
            return false;
        }

        public InstallableElement Current
        {
            get { return current; }
        }

        IEnumerator<InstallableElement> IEnumerable<InstallableElement>.GetEnumerator()
        {
            // Follows the same rule as the non-generic GetEnumerator.
            if (state == 0) return this;
            var enumerator = new InstallableElementEnumerator();
            enumerator.package = package;
            return enumerator;
        }

        public void Dispose()
        { }
    }
}
