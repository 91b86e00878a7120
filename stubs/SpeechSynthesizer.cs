// Stand-in for System.Speech's speech synthesizer (System.Speech.Synthesis.SpeechSynthesizer), which
// Mono lacks. There is no sound: what it would say goes to the log (the console, which the program
// writes to its dated log file).
using System;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer
    {
        /// <summary>Says the text without waiting: writes it to the log.</summary>
        public void SpeakAsync(string textToSpeak)
        {
            Console.WriteLine("speech: " + textToSpeak);
        }
    }
}
