// Stand-in for System.Speech (Windows only, absent from Mono): a synthesizer that says nothing (no audio device here), with
// one installed voice, the Chinese voice of a Chinese Windows desktop.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        internal VoiceInfo(string name) { Name = name; }
        public string Name { get; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo v) { VoiceInfo = v; }
        public VoiceInfo VoiceInfo { get; }
    }

    public class SpeechSynthesizer : IDisposable
    {
        static readonly VoiceInfo[] voices = { new VoiceInfo("Microsoft Huihui Desktop") };
        public int Rate { get; set; }
        public VoiceInfo Voice { get; private set; } = voices[0];
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices() => voices.Select(v => new InstalledVoice(v)).ToList().AsReadOnly();
        public void SelectVoice(string name) => Voice = voices.FirstOrDefault(v => v.Name == name) ?? throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.", nameof(name));
        public void SpeakAsync(string textToSpeak) { }
        public void Pause() { }
        public void Resume() { }
        public void Dispose() { }
    }
}
