// Flashes a raw binary image through an AVR109 bootloader with the AVR109Boot library:
//   AVR109Flash PORT IMAGE [--pages]
// By default it erases, writes in block mode and verifies the read-back; --pages writes page by
// page instead. It then leaves the bootloader; the library writes its logs on Dispose.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AVR109Boot;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        byte[] image = File.ReadAllBytes(args[1]);
        // The bootloader takes whole 16-bit words.
        if (image.Length % 2 == 1)
            image = image.Concat(new byte[] { 0xFF }).ToArray();
        bool pages = args.Contains("--pages");
        bool verified = pages;

        // The library raises its events through Invoke on a form, so it gets one, with a message loop.
        var form = new Form { ShowInTaskbar = false, Opacity = 0 };
        var boot = new AVR109Bootloader(form, new ChipData { PageSize = 64 }, args[0], 115200);
        boot.DataReceived += (sender, e) =>
        {
            verified = e.ReturnedData.SequenceEqual(image);
            Console.WriteLine(verified ? "Verified: the flash holds the image." : "Verify failed: the flash differs from the image.");
        };
        boot.Timeout += (sender, e) => Console.WriteLine("The bootloader stopped answering.");

        // Runs request, prints the progress while the library is busy, then calls done.
        Action<Action, Action> run = (request, done) =>
        {
            request();
            // Busy turns true once the library's loop has taken the request.
            SpinWait.SpinUntil(() => boot.Busy, 1000);
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                if (boot.Busy)
                {
                    Console.WriteLine("{0} ({1:0}%)", boot.Task, boot.PercentageCompletion);
                    return;
                }
                timer.Stop();
                done();
            };
            timer.Start();
        };
        form.Shown += (sender, e) =>
        {
            // Lets the answers to the library's greeting arrive before the first request.
            Thread.Sleep(100);
            run(() =>
            {
                if (pages)
                    boot.WriteProgramMemory(image);
                else
                    boot.WriteProgramMemoryBlockMode(image, true);
            }, () =>
            {
                Console.Write("Errors: " + (boot.Errors.Length == 0 ? "none\n" : "\n" + boot.Errors));
                run(boot.ExitBootloader, () =>
                {
                    boot.Dispose();
                    form.Close();
                });
            });
        };
        Application.Run(form);
        return (verified && boot.Errors.Length == 0) ? 0 : 1;
    }
}
