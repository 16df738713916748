/*
 * Speaks amounts, an equals result, single keys or a numbered prompt by playing WAV files named
 * N.wav from a folder through the Windows PlaySound call. Play starts one new thread per request
 * and dispatches on controlid. Amounts go through playCount, which splits a number into 万, 千, 百
 * and 十 groups and digits and puts unit prompts 17, 16, 15 and 14 between them. The shared stop
 * flag is checked before most prompts and at each playCount step, so StopPlay or a newer request
 * can cut a sequence short. isread is set only while an equals announcement plays, and later
 * amount or key requests wait for it to clear.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace Musicplay
{
    public class MusicPlay
    {
        /// <summary>
        /// Set when playCount meets a remainder with fewer digits than its slot, and cleared once a
        /// digit is spoken, so a run of skipped places is read as a single zero.
        /// </summary>
        public bool iszero;
        /// <summary>
        /// Raised by StopPlay or by an amount or key request that interrupts an equals
        /// announcement; requests 1 and 3 clear it again before they start their own prompts.
        /// </summary>
        public bool stop;
        /// <summary>
        /// True only while request 2 runs; volatile so the polling loops of requests 1 and 3 on
        /// other threads see it cleared.
        /// </summary>
        volatile bool isread;
        [DllImport("winmm", EntryPoint = "PlaySound")]
        public static extern bool PlaySound(string szSound, IntPtr hMod, int flags);
        string[] filePath = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", ".", "+", "*", "=", "十", "百", "千", "万", "元", "您本次消费", "请刷卡", "消费成功", "您本次消费金额超过系统设定上限，请输入密码", "您设置了密码保护，请输入密码", "刷卡成功，请确认", "密码错误", "余额不足，请充值！", "此卡已挂失，无法消费！", "此卡未注册，无法消费！", "此卡类型不符！请换卡！", "读卡失败，请重新刷卡", "请确认消费金额" };
        /// <summary>
        /// Folder the prompts are read from; prompt N is the file path\N.wav.
        /// </summary>
        string path = "";
        /// <summary>
        /// Read only when Play is called, so turning it off does not silence a sequence already
        /// playing.
        /// </summary>
        private bool Speak = true;
        public MusicPlay(string mp3path)
        {
            path = mp3path;
        }
        public bool speak 
        {
            get 
            {
                return Speak;
            }
            set 
            {
                Speak = value;
            }
        }
        /// <summary>
        /// Returns at once because the work runs on a new thread. controlid 1 announces num as an
        /// amount to pay, 2 announces "=" and num, 3 speaks key c, and any other value plays prompt
        /// (int)num; the arguments a case does not use are ignored.
        /// </summary>
        public void Play(int controlid, double num, char c)
        {
            if(!Speak)
            {
                return;
            }
            Thread th = new Thread(() =>
                {
                    if (controlid == 1)
                    {
                        // An amount or key request preempts a running equals announcement: it
                        // raises stop, polls every 10 ms until that thread clears isread, then
                        // clears stop so that its own sequence is not cut short.
                        if (isread)
                        {
                            stop = true;
                        }
                        while (isread)
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                        stop = false;
                        PlayAmountToPay(num);
                    }
                    else if (controlid == 2)
                    {
                        // Marks this announcement as one that requests 1 and 3 may interrupt.
                        isread = true;
                        PlayEquals(num);
                        isread = false;
                    }
                    else if (controlid == 3)
                    {
                        if (isread)
                        {
                            stop = true;
                        }
                        while (isread)
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                        stop = false;
                        playkey(c);
                    }
                    else
                    {
                        // The cast truncates, so 25.9 plays prompt 25.
                        PlaySome((int)num);
                    }
                });
            th.Start();
        }
        /// <summary>
        /// Flag 0x01 is SND_ASYNC, so PlaySound returns at once and the fixed 500 ms sleep is all
        /// that spaces one prompt from the next. Any exception is swallowed, so a failed prompt is
        /// skipped and the sequence goes on.
        /// </summary>
        private void PlaySome(int piece)
        {
            try
            {
                PlaySound(path + "\\" + piece.ToString() + ".wav", IntPtr.Zero, 0x01);
                System.Threading.Thread.Sleep(500);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Plays prompt 19, pauses one second, reads the amount, then plays prompts 18 and 20. An
        /// amount outside 0 to 99 999 999 skips everything but prompt 20, so -5 plays only 20.
        /// </summary>
        private void PlayAmountToPay(double num)
        {
            if (num <= 99999999.0 && num >= 0.0)
            {
                PlaySome(19);
                System.Threading.Thread.Sleep(1000);
                // Cleared so that a flag left over from an earlier announcement cannot insert a
                // spoken zero.
                iszero = false;
                if (!stop)
                {
                    if (num == 0.0)
                    {
                        PlaySome(0);
                    }
                    else
                    {
                        // level and startlevel both start as the integer digit count, 3 for
                        // 123.45. startlevel stays fixed through the recursion and tells the
                        // fraction step whether a leading zero is needed.
                        playCount(num, false, getLevel(num), getLevel(num));
                    }
                }
               
                if(!stop)
                {
                    PlaySome(18);
                }
            }
            if(!stop)
            {
                PlaySome(20);
            }
        }
        /// <summary>
        /// Plays prompt 13 and then the amount, or prompt 0 for zero; a negative value plays
        /// nothing. Unlike the amount path, prompt 13 plays even if stop is raised.
        /// </summary>
        private void PlayEquals(double num)
        {
            if (num >= 0.0)
            {
                PlaySome(13);
                iszero = false;
                if (num != 0.0)
                {
                    playCount(num, false, getLevel(num), getLevel(num));
                }
                else
                {
                    PlaySome(0); //播放“0”
                }
            }
        }
        /// <summary>
        /// Maps digits to prompts 0 to 9, '.' to 10, '+' to 11 and '*' to 12; any other character
        /// plays nothing.
        /// </summary>
        private void playkey(char c)
        {
            if (c >= '0' && c <= '9')
            {
                PlaySome(c - '0');
            }
            else if (c == '.')
            {
                PlaySome(10); //播放“点“
            }
            else if (c == '+')
            {
                PlaySome(11); //播放“+”
            }
            else if (c == '*')
            {
                PlaySome(12); //播放“*”
            }
        }
        /// <summary>
        /// Counts the digits of the integer part after truncation: 123.45 gives 3, 1005 gives 4,
        /// and 0.5 gives 0.
        /// </summary>
        private int getLevel(double leave)
        {
            int intleave = (int)leave;
            if (intleave == 0)
            {
                return 0;
            }
            else
            {
               return intleave.ToString().Length;
            }
        }
        /// <summary>
        /// Only raises the flag; the playing thread notices it before its next guarded prompt.
        /// </summary>
        public void StopPlay()
        {
            stop = true;
        }
        /// <summary>
        /// Reads leave by splitting off its leading group, then recursing on the quotient and on
        /// the remainder. level is the digit count the caller expects. When the real count differs,
        /// places were skipped, so check and iszero are set and prompt 0 plays before the next
        /// spoken digit. For 1005 the 千 branch speaks 1 and 16, then recurses on 5 with level 3;
        /// getLevel(5) is 1, so it plays 0 and then 5.
        /// </summary>
        private void playCount(double leave, bool check, int level, int startlevel)
        {
            if(stop)
            {
                return;
            }
            int playcount;
            double dblleave = leave;
            int newlevel = getLevel(leave);
            if (newlevel != level)
            {
                level = newlevel;
                iszero = true;
                check = true;
            }
            // Nine or more integer digits are not read at all.
            if (level > 8)
            {
                return;
            }
            else if (level > 4)
            {
                // Five to eight digits: the part above 万 is read recursively, expecting level % 4
                // digits, then prompt 17 plays, then the last four digits are read with level 4.
                // For 10005 this gives 1, 17, then 0 and 5, because 5 has fewer than four digits.
                playcount = (int)(leave / 10000);

                playCount(playcount, false, level % 4, startlevel);
                if(!stop)
                {
                    PlaySome(17); //播放“万”
                }

                dblleave = leave % 10000;
                // Rounding through a three-decimal string removes the floating-point noise that %
                // leaves on fractional amounts, so the digit tests below see the intended
                // decimals.
                dblleave = System.Convert.ToDouble(dblleave.ToString("0.000"));
                playCount(dblleave, false, 4, startlevel);
                return;
            }
            else if (level > 3)
            {
                playcount = (int)(leave / 1000);

                playCount(playcount, false, 1, startlevel);
                if(!stop)
                {
                    PlaySome(16); //播放“千”
                }

                dblleave = leave % 1000;
                dblleave = System.Convert.ToDouble(dblleave.ToString("0.000"));
                playCount(dblleave, true, 3, startlevel);
                return;
            }
            else if (level > 2)
            {
                playcount = (int)(leave / 100);
                playCount(playcount, true, 1, startlevel);
                if(!stop)
                {
                    PlaySome(15); //播放“百”
                }
                dblleave = leave % 100;
                dblleave = System.Convert.ToDouble(dblleave.ToString("0.000"));
                playCount(dblleave, true, 2, startlevel);
                return;
            }
            else if (level > 1)
            {
                playcount = (int)(leave / 10);
                playCount(playcount, true, 1, startlevel);
                if(!stop)
                {
                   PlaySome(14); //播放“拾”
                }
                dblleave = leave % 10;
                dblleave = System.Convert.ToDouble(dblleave.ToString("0.000"));
                playCount(dblleave, false, 1, startlevel);
                return;
            }
            else if (level > 0)
            {
                // Only one zero is spoken per gap, because iszero is cleared right after, whether
                // or not the zero played.
                if (check && iszero)
                {
                    if (!stop)
                    {
                        PlaySome(0); //播放“0”
                    }
          
                }
                iszero = false;
                playcount = (int)leave;

                if(!stop)
                {
                    PlaySome(playcount);
                }
                // The fraction left after the units digit, rounded to three places, is read with
                // level 0. A whole remainder ends the reading here.
                dblleave = leave - playcount;
                dblleave = System.Convert.ToDouble(dblleave.ToString("0.000"));
                if (dblleave != 0.0)
                {
                    playCount(dblleave, false, 0, startlevel);
                }
                return;
            }
            else if (level == 0)
            {
                // Level 0 reads the fraction. It plays nothing for zero, plays a leading prompt 0
                // only when the whole amount is under 1 (startlevel 0), then plays prompt 10 and
                // the decimals.
                if(dblleave==0.0)
                {
                    return;
                }
                if (startlevel == 0)
                {
                    if(!stop)
                    {
                        PlaySome(0); //播放“0”
                    }
       
                }
                if(!stop)
                {
                    PlaySome(10); //播放“点”
                }
                int count = 0;
                // count is the position of the last non-zero decimal among the first three, with a
                // minimum of 1: 0.5 gives 1 and 0.125 gives 3.
                if ((int)(dblleave * 1000) % 10 != 0)
                {
                    count = 3;
                }
                else if ((int)(dblleave * 100) % 10 != 0)
                {
                    count = 2;
                }
                else
                {
                    count = 1;
                }

                if (count > 0)
                {
                    if(!stop)
                    {
                        // Rounding to three places before the cast stops a product just below a
                        // whole number from truncating to the digit below it.
                        PlaySome((int)Math.Round(dblleave * Math.Pow(10, 1), 3) % 10);
                    }
                }
                if (count > 1)
                {
                    if(!stop)
                    {
                        PlaySome((int)Math.Round(dblleave * Math.Pow(10, 2), 3) % 10);
                    }
                }
                if (count > 2)
                {
                    if(!stop)
                    {
                        PlaySome((int)Math.Round(dblleave * Math.Pow(10, 3), 3) % 10);
                    }
                }
            }
        }
    }
}
