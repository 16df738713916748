/*
 * Plays a generated WAV through the example's play command while ALSA writes to a file, and checks
 * that the written bytes equal the samples. It then checks that a missing prompt prints nothing
 * and writes nothing.
 */
using System;
using System.IO;
using Xunit;

public class PlayMusicTests
{
    [Fact]
    public void PlaysAPromptAndPassesAMissingOneSilently()
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(folder);
        // The fixed seed 5 gives the same samples on every run.
        byte[] samples = new byte[8000];
        new Random(5).NextBytes(samples);
        using (BinaryWriter wav = new BinaryWriter(File.Create(Path.Combine(folder, "5.wav"))))
        {
            // Writes a canonical PCM WAV header: RIFF size of 36 plus the data length, a 16-byte
            // fmt chunk, format 1, one channel, 8000 Hz, 16000 bytes per second, and 2-byte frames
            // of 16 bits, followed by the data chunk.
            wav.Write("RIFF".ToCharArray()); wav.Write(36 + samples.Length); wav.Write("WAVEfmt ".ToCharArray());
            wav.Write(16); wav.Write((short)1); wav.Write((short)1); wav.Write(8000); wav.Write(16000); wav.Write((short)2); wav.Write((short)16);
            wav.Write("data".ToCharArray()); wav.Write(samples.Length); wav.Write(samples);
        }
        string output = Path.Combine(folder, "OUT.raw");
        string alsaConfig = Path.Combine(folder, "alsa.conf");
        // Makes the ALSA default device a file plugin that writes raw frames to OUT.raw, with a
        // null slave so no sound card is needed.
        File.WriteAllText(alsaConfig, "pcm.!default { type file; slave.pcm { type null }; file \"" + output + "\"; format raw }\n");

        Example.Run("play " + folder + " 5", alsaConfig);
        Assert.Equal(samples, File.ReadAllBytes(output));

        // Deleted first so the missing-file check below can tell whether anything was written.
        File.Delete(output);
        Assert.Equal("", Example.Run("play " + folder + " 7", alsaConfig));
        Assert.False(File.Exists(output));
        Directory.Delete(folder, true);
    }
}
