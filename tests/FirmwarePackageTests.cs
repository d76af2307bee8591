/*
 * Checks that FirmwarePackage reads the builds and validity of zipped master, slave and web
 * images, each test writing its zips into a fresh temp directory.
 */
using System.IO;
using DorbeVan.FirmwareUpdate;
using Xunit;

namespace Tests
{
    public class FirmwarePackageTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own directory and the
        /// fixed zip names never clash.
        /// </summary>
        private readonly string _directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        [Fact]
        public void ReadsThePackageVersionsAndValidity()
        {
            var path = FirmwareImages.Package(_directory, "good.zip",
                ("master.bin", FirmwareImages.Image(612)), ("slave.bin", FirmwareImages.Image(605)), ("webpages.bin", FirmwareImages.Image(101)));

            var package = new FirmwarePackage(path);

            Assert.True(package.PackageIsValid);
            Assert.Equal("612-605-101", package.PackageVersion);
            Assert.Equal(FirmwareImages.Image(612), package.Master.FirmwareImage);
        }

        [Fact]
        public void ReportsABrokenImageAndAMissingWebImage()
        {
            var path = FirmwareImages.Package(_directory, "bad.zip",
                ("master.bin", FirmwareImages.Image(612)), ("slave.bin", FirmwareImages.Image(605, validCrc: false)));

            var package = new FirmwarePackage(path);

            Assert.False(package.PackageIsValid);
            // A slave image with a flipped CRC makes the package invalid. With no webpages.bin the
            // version lists only two builds and is marked obsolete.
            Assert.Equal("612-605 (obsolete)", package.PackageVersion);
        }
    }
}
