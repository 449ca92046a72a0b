using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AVR109Boot;
using PumpStandIn;
using Xunit;

namespace SelroLor.Tests
{
    public class AVR109BootTests
    {
        static byte[] Image(int length)
        {
            // Without the i / 256 term the bytes would repeat every 256. With it, byte 0 is 0 but
            // byte 256 is (byte)(1792 + 1) = 0x01, so a read from the wrong 256-byte block does
            // not match.
            return Enumerable.Range(0, length).Select(i => (byte)(i * 7 + i / 256)).ToArray();
        }

        /// <summary>
        /// The image's bytes as the bootloader's 16-bit words: each pair is high byte, low byte.
        /// </summary>
        static ushort[] Words(byte[] image)
        {
            // Bytes 0x00, 0x07 become word 0x0007. An odd trailing byte is dropped by the integer
            // division.
            return Enumerable.Range(0, image.Length / 2).Select(i => (ushort)(image[2 * i] << 8 | image[2 * i + 1])).ToArray();
        }

        /// <summary>
        /// Runs test with the library on a cable to device, its events raised on a form.
        /// </summary>
        static void WithBootloader(StandIn device, Action<AVR109Bootloader> test, string port = null)
        {
            using (var cable = new Cable(device))
            using (var form = new Form())
            {
                // Reading Handle forces the window to be created, so the library's calls on form
                // have a handle to reach even though the form is never shown.
                IntPtr handle = form.Handle;
                // A null port selects the cable's program end. The last test passes a path that
                // cannot open instead.
                var boot = new AVR109Bootloader(form, new ChipData { PageSize = Bootloader.PAGESIZE }, port ?? cable.ProgramEnd, 115200);
                try
                {
                    // Lets the answers to the greeting arrive before the first request.
                    Thread.Sleep(100);
                    test(boot);
                }
                finally
                {
                    // Disposing in finally releases the library's port even when an assertion
                    // throws, and before the using blocks dispose the cable and form.
                    boot.Dispose();
                }
            }
        }

        /// <summary>
        /// Waits until the chip's flash begins with words, then until the library is idle again.
        /// </summary>
        static void WaitForFlash(AVR109Bootloader boot, Bootloader chip, ushort[] words)
        {
            Ui.WaitFor(() => chip.Flash.Take(words.Length).SequenceEqual(words));
            Ui.WaitFor(() => !boot.Busy);
        }

        [Fact]
        public void BlockModeWritesTheImageAndVerifiesTheReadBack()
        {
            var chip = new Bootloader();
            byte[] image = Image(300);
            WithBootloader(chip, boot =>
            {
                byte[] readback = null;
                boot.DataReceived += (sender, e) => readback = e.ReturnedData;
                boot.WriteProgramMemoryBlockMode(image, true);
                Ui.WaitFor(() => readback != null);
                Assert.Equal(image, readback);
                // 300 bytes are 150 words, so Take(150) covers the whole image.
                Assert.Equal(Words(image), chip.Flash.Take(150));
                Assert.Equal("", boot.Errors);
            });
        }

        [Fact]
        public void PageModeWritesAnImageLongerThanAPage()
        {
            var chip = new Bootloader();
            byte[] image = Image(300);
            WithBootloader(chip, boot =>
            {
                boot.WriteProgramMemory(image);
                // 150 words fill pages 0 and 1 and words 128 to 149 of page 2, so word 150 is in
                // the last written page, just past the image.
                WaitForFlash(boot, chip, Words(image));
                // The last page is padded with 0xFF.
                Assert.Equal(0xFFFF, chip.Flash[150]);
                Assert.Equal("", boot.Errors);
            });
        }

        [Fact]
        public void ReadAboveWord255ReadsThatPlaceAndEraseLeavesTheFlashBlank()
        {
            var chip = new Bootloader();
            byte[] image = Image(1024);
            WithBootloader(chip, boot =>
            {
                boot.WriteProgramMemoryBlockMode(image, false);
                WaitForFlash(boot, chip, Words(image));
                byte[] readback = null;
                boot.DataReceived += (sender, e) => readback = e.ReturnedData;
                // Bytes 600 to 603 are words 300 and 301. Word 300 is above 255, so its address
                // needs both address bytes.
                boot.ReadProgramMemory(4, 300);
                Ui.WaitFor(() => readback != null);
                Assert.Equal(image.Skip(600).Take(4), readback);

                boot.EraseFlash();
                // The whole 16384-word flash must read 0xFFFF, so any word left from the write
                // fails the wait.
                WaitForFlash(boot, chip, Enumerable.Repeat((ushort)0xFFFF, chip.Flash.Length).ToArray());
                Assert.Equal("", boot.Errors);
            });
        }

        [Fact]
        public void ABootloaderThatStopsAnsweringTimesOut()
        {
            WithBootloader(null, boot =>
            {
                bool timedout = false;
                boot.Timeout += (sender, e) => timedout = true;
                boot.EraseFlash();
                Ui.WaitFor(() => timedout);
                Assert.Contains("timeout", boot.Errors);
                Ui.WaitFor(() => boot.Task == "Idle" && !boot.Busy);
            });
        }

        [Fact]
        public void ARequestOnAPortThatDidNotOpenIsReported()
        {
            WithBootloader(null, boot =>
            {
                boot.EraseFlash();
                // This is asserted right after EraseFlash without waiting, so the error must be
                // recorded during the call itself.
                Assert.Contains("The serial port is not open.", boot.Errors);
            }, "/nonexistent/port");
        }
    }
}
