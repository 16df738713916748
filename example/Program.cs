/*
 * Command-line driver in which args[0] picks one library call and the remaining arguments feed it.
 * Most commands print their result to the console.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

// Does the caller's part of each library, a command a job; see the README.
static class Program
{
    static void Main(string[] args)
    {
        // A missing args[0] throws; an unknown command matches no case and does nothing.
        switch (args[0])
        {
            case "calc":
                Console.WriteLine(new Calculator.MyCalculator().getCount(args[1]));
                break;
            case "keys":
                Calculator.MyCalculator calculator = new Calculator.MyCalculator();
                string kept = "";
                // Each key is offered to isOK with the text kept so far and appended only if
                // accepted, so "1..2+*3" keeps "1.2+3".
                foreach (char key in args[1])
                {
                    if (calculator.isOK(kept, key))
                    {
                        kept += key;
                    }
                }
                Console.WriteLine(kept);
                break;
            case "ring":
                Ring(int.Parse(args[1]));
                break;
            case "autostart":
                // OpenReg opens the Run key without creating it, so the key is created here first;
                // Close releases the handle that CreateSubKey returned.
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run").Close();
                // args[2] is the name and args[3] the optional path, empty when absent. Any
                // args[1] other than on or off just reports the current state.
                RegOpen.OpenReg openReg = new RegOpen.OpenReg(args.Length > 3 ? args[3] : "", args[2]);
                if (args[1] == "on")
                {
                    openReg.RegForApp();
                }
                else if (args[1] == "off")
                {
                    openReg.CanCelReg();
                }
                Console.WriteLine(openReg.isReg());
                break;
            case "reg":
                // regedit is an interface whose CoClass attribute lets new create a regeditClass
                // COM object. args[1] selects check, id (with a reg_id and a long), or, for
                // anything else, a file path.
                regedit_comLib.regedit licence = new regedit_comLib.regedit();
                if (args[1] == "check")
                {
                    Console.WriteLine(licence.is_reg_ed());
                }
                else if (args[1] == "id")
                {
                    Console.WriteLine(licence.can_reg(args[2], long.Parse(args[3])));
                }
                else
                {
                    Console.WriteLine(licence.regedit_from_file(args[2]));
                }
                break;
            case "play":
                new PlayMusic.MusicPlay(args[1]).PlaySome(int.Parse(args[2]));
                // SoundPlayer.Play returns at once; the 2 s sleep keeps the process alive while
                // the prompt plays.
                Thread.Sleep(2000);
                break;
            case "say":
                // Passes the folder, controlid, number and an optional key character, which is
                // '\0' when absent. Play returns at once, but its thread is a foreground thread,
                // so the process waits for the announcement to finish.
                new Musicplay.MusicPlay(args[1]).Play(int.Parse(args[2]), double.Parse(args[3]), args.Length > 4 ? args[4][0] : '\0');
                break;
        }
    }

    /// <summary>
    /// Puts count numbered 40x40 buttons on a 360x360 form with a drawHuan image centred as
    /// background. It passes them to setPicButtonPos with 40, 150 and the client centre (180,180),
    /// prints each button's Left and Top afterwards, then runs the form until it is closed.
    /// </summary>
    static void Ring(int count)
    {
        SuanFaKu.SuanFaKu suanFaKu = new SuanFaKu.SuanFaKu();
        Form form = new Form();
        form.ClientSize = new Size(360, 360);
        form.BackgroundImage = suanFaKu.drawHuan(300, 20, 160, Color.SteelBlue);
        form.BackgroundImageLayout = ImageLayout.Center;
        ArrayList buttons = new ArrayList();
        for (int i = 0; i < count; i++)
        {
            Button button = new Button();
            button.Size = new Size(40, 40);
            button.Text = (i + 1).ToString();
            buttons.Add(button);
            form.Controls.Add(button);
        }
        suanFaKu.setPicButtonPos(buttons, 40, 150, new Point(180, 180));
        foreach (Button button in buttons)
        {
            Console.WriteLine(button.Text + ": " + button.Left + "," + button.Top);
        }
        Application.Run(form);
    }
}
