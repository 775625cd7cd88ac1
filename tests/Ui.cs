using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// One thread runs every window of the tests, as a program's main thread would: the windows, their
/// timers and their message loop all belong to the thread that made them.
/// </summary>
static class Ui
{
    static Control control;

    static Ui()
    {
        var ready = new ManualResetEvent(false);
        Control made = null;
        var thread = new Thread(() =>
        {
            made = new Control();
            made.CreateControl();
            ready.Set();
            Application.Run();
        });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.WaitOne();
        control = made;
    }

    public static void Run(Action act)
    {
        Exception error = null;
        control.Invoke((MethodInvoker)(() =>
        {
            try
            {
                act();
            }
            catch (Exception e)
            {
                error = e;
            }
        }));
        if (error != null)
            ExceptionDispatchInfo.Capture(error).Throw();
    }
}
