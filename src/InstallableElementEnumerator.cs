using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace downloader {
    public partial class InstallableElementEnumerator : IEnumerable<InstallableElement>, IEnumerator<InstallableElement>
    {
        public void Initialize() { }
        public InstallableElementEnumerator() => Initialize();

        object IEnumerator.Current
        {
            get { return bh; }
        }

        public IEnumerator GetEnumerator()
        {
            // Before the first MoveNext this instance is handed out itself; after that a fresh
            // enumerator over the same bf starts over.
            if (bg == 0) return this;
            var Result = new InstallableElementEnumerator();
            Result.bf = bf;
            return Result;
        }

        /// <summary>
        /// Reset does not rewind; get a new enumerator instead.
        /// </summary>
        public void Reset()
        { }

        public bool MoveNext()
        {
            // State bg: 0 means not started, 1 means yielding from the first part's items, 2 means
            // yielding from a later part's items.
            if (bg == 0)
            {
                Directory.CreateDirectory(bf.to);
                aw = bf.Elements.GetEnumerator();
                if (!aw.MoveNext())
                {
                    downloader.pst_done += bf.pst;
                    // With no parts, the package's follow-up step is chained onto
                    // downloader.pst_done and the sequence is empty.
                    return false;
                }
                ax = aw.Current.Install();
                ay = ax;
                az = ay.GetEnumerator();
            }

            if (bg == 0 || bg == 1)
            {
                if (az.MoveNext())
                {
                    ba = az.Current;
                    bh = ba;
                    bg = 1;
                    return true;
                }
            }
            else if (bd.MoveNext())
            {
                be = bd.Current;
                bh = be;
                bg = 2;
                return true;
            }

            // Parts whose Install yields nothing are skipped, so false comes only after every
            // remaining part is installed.
            while (aw.MoveNext())
            {
                bb = aw.Current.Install();
                bc = bb;
                bd = bc.GetEnumerator();
                if (bd.MoveNext())
                {
                    be = bd.Current;
                    bh = be;
                    bg = 2;
                    return true;
                }
            }
            return false;
        }

        public InstallableElement Current
        {
            get { return bh; }
        }

        IEnumerator<InstallableElement> IEnumerable<InstallableElement>.GetEnumerator()
        {
            if (bg == 0) return this;
            var kil = new InstallableElementEnumerator();
            kil.bf = bf;
            return kil;
        }

        public void Dispose()
        { }
    }
}
