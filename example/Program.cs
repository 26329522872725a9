// Example: a program's use of both wrappers, with the stand-in control from stubs/ in the place of the
// real one. It shows no form, since Mono's AxHost can't create a window.
namespace AxHHCTRLLib.Example
{
    using System;
    using System.Windows.Forms;
    using HHCTRLLib;

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Usage: xvfb-run -a mono example/bin/Debug/net48/Example.exe IMAGE_PATH TOPIC_URL POPUP_TEXT");
                return 2;
            }
            Run(new AxHHCtrl(), args[0], args[1], args[2]);
            Run(new AxOldHHCtrl(), args[0], args[1], args[2]);
            return 0;
        }

        private static void Run(AxHost host, string image, string url, string text)
        {
            // The wrappers share no base beyond AxHost, so their members are reached dynamically.
            dynamic wrapper = host;
            Console.WriteLine(host.GetType().Name + ":");
            try
            {
                wrapper.Image = image;
            }
            catch (AxHost.InvalidActiveXStateException e)
            {
                Console.WriteLine("  before attaching: InvalidActiveXStateException " + e);
            }
            var control = new StandInHHCtrl();
            StandInActivation.Attach(host, control);
            string clicked = "nothing";
            wrapper.ClickEvent += new _HHCtrlEvents_ClickEventHandler((sender, e) => clicked = "sender " + sender.GetType().Name + ", paramString " + e.paramString);
            wrapper.Image = image;
            Console.WriteLine("  Image read back: " + wrapper.Image);
            wrapper.TextPopup(text, "MS Sans Serif,8", 10, 10, 0x000000u, 0xE1FFFFu);
            wrapper.syncURL(url);
            wrapper.TCard(1u, 0);
            wrapper.Print();
            wrapper.HHClick();
            wrapper.CtlClick();
            control.UserClick(url);
            Console.WriteLine("  the control received: " + string.Join("; ", control.Calls));
            Console.WriteLine("  ClickEvent handler got: " + clicked);
        }
    }
}
