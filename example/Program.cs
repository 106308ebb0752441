/*
 * Installs a package rooted at args[0] with one child package per later argument, prints each
 * yielded element, then runs pst_done.
 */
using System;
using System.IO;
using downloader;

var package = new InstallablePackage { to = args[0] };
foreach (var name in args[1..])
{
    package.Elements.Add(new InstallablePackage { to = Path.Combine(args[0], name), pst = () => Console.WriteLine("done: " + name) });
}
foreach (var element in package.Install())
{
    Console.WriteLine(element);
}
downloader.downloader.pst_done?.Invoke();
