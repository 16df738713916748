/*
 * Plays one numbered WAV prompt, path\N.wav, through a single SoundPlayer that the instance keeps.
 */
using System.Media;
using System.IO;

namespace PlayMusic
{
    public class MusicPlay
    {
        private SoundPlayer sp;
        private string[] filePath = new string[]{
            "0","1","2","3",
            "4","5","6","7",
            "8","9",".","+",
            "*","=","十","百",
            "千","万","元","您本次消费",
            "请刷卡","消费成功","您本次消费金额超过系统设定上限，请输入密码","您设置了密码保护，请输入密码",
            "刷卡成功，请确认","密码错误","余额不足，请充值！","此卡已挂失，无法消费！",
            "此卡未注册，无法消费！","此卡类型不符！请换卡！"
        };
        private string path = "";
        public  MusicPlay(string mp3path)
        {
            sp = new SoundPlayer();
            path = mp3path;
        }

        /// <summary>
        /// Opens the file, loads it into the player, starts playback and closes the file. A missing
        /// or unreadable file throws, and the catch drops the error, so nothing plays and nothing
        /// is reported.
        /// </summary>
        public void PlaySome(int pice)
        {
            try
            {
                Stream m = new FileStream(path + "\\" + pice.ToString() + ".wav", FileMode.Open, FileAccess.Read);
                sp.Stream = m;
                sp.Load();
                sp.Play();
                // The stream can be closed here because Load has already read it in full.
                m.Close();
            }
            catch
            {
                
            }
        }

        


    }
}
