/*
 * Static hook shared by every caller, invoked once installing has finished.
 */
using System;

namespace downloader {
    public static class downloader
    {
        public static Action pst_done;
    }
}
