/*
 * Packs a list of files into one zip archive at the highest compression level, and unpacks an
 * existing archive into a target folder. Each file gets its own entry, stamped with the current
 * time and filled by copying the file through a 4 KB buffer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MileLio.Commons.Utils;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace MileLio.Commons.Utils
{
    public static class ZipHelper
    {
        public static void CreateZip(string outPathname, List<string> files)
        {
            using (FileStream fsOut = File.Create(outPathname))
            {
                ZipOutputStream zipStream = new ZipOutputStream(fsOut);


                zipStream.SetLevel(9);

                foreach (string f in files)
                {
                    // Strips the drive and leading separators from the path, so the entry name
                    // keeps the remaining folder structure.
                    string entryName = ZipEntry.CleanName(f);

                    ZipEntry zipEntry = new ZipEntry(entryName);
                    zipEntry.DateTime = DateTime.Now;
                    zipStream.UseZip64 = UseZip64.Off;

                    zipStream.PutNextEntry(zipEntry);

                    byte[] buffer = new byte[4096];

                    using (FileStream fs = File.OpenRead(f))
                    {
                        StreamUtils.Copy(fs, zipStream, buffer);
                    }
                    zipStream.CloseEntry();
                }


                // Closing as stream owner also closes fsOut, which finishes the archive before the
                // using block ends.
                zipStream.IsStreamOwner = true;
                zipStream.Close();
            }
        }

        public static void DecompressFile(string zipFileName, string targetDir)
        {
            FastZip fastZip = new FastZip();
            // A null filter extracts every entry.
            string filesFilter = null;
            if (File.Exists(zipFileName))
            {
                fastZip.ExtractZip(zipFileName, targetDir, filesFilter);
            }
            else
                throw new Exception(StringUtils.FormatString("No se econtró el archivo {0}", zipFileName));
        }
    }
}
