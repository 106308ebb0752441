/*
 * xUnit tests of InstallablePackage.Install: parts come back in nested order with package folders
 * created, a package's pst is deferred onto pst_done, and enumerating again installs again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace downloader {
    public class InstallTests
    {
        /// <summary>
        /// Counts its Install calls and yields only itself, so output order is easy to check.
        /// </summary>
        class Part : InstallableElement
        {
            public int installs;

            public override IEnumerable<InstallableElement> Install()
            {
                installs++;
                return new[] { this };
            }
        }

        /// <summary>
        /// A fresh GUID folder under the temp path keeps test runs from sharing directories.
        /// </summary>
        static string Folder(string name) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), name);

        [Fact]
        public void PartsAreInstalledInOrderAndTheirYieldsHandedOn()
        {
            Part a = new Part(), b = new Part(), c = new Part();
            var empty = new InstallablePackage { to = Folder("empty") };
            var nested = new InstallablePackage { to = Folder("nested"), Elements = { b, c } };
            var package = new InstallablePackage { to = Folder("package"), Elements = { empty, a, nested } };

            // The empty package yields nothing, and nested yields b then c after a.
            Assert.Equal(new InstallableElement[] { a, b, c }, package.Install().ToList());
            Assert.True(Directory.Exists(package.to) && Directory.Exists(empty.to) && Directory.Exists(nested.to));
        }

        [Fact]
        public void PackageWithNoPartsChainsItsStepOntoPstDone()
        {
            // Reset because pst_done is static and other tests may have chained onto it.
            downloader.pst_done = null;
            var runs = 0;
            var package = new InstallablePackage { to = Folder("package"), pst = () => runs++ };

            Assert.Empty(package.Install());
            Assert.True(Directory.Exists(package.to));
            Assert.Equal(0, runs);
            downloader.pst_done?.Invoke();
            Assert.Equal(1, runs);
        }

        [Fact]
        public void EnumeratingAgainInstallsAgain()
        {
            var a = new Part();
            var sequence = new InstallablePackage { to = Folder("package"), Elements = { a } }.Install();

            Assert.Single(sequence);
            // Enumerating the same sequence a second time calls a.Install again.
            Assert.Single(sequence);
            Assert.Equal(2, a.installs);
        }
    }
}
