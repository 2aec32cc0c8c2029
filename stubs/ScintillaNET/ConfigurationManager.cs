// Stand-in for ScintillaNET's ConfigurationManager (ScintillaNET 2.x API), which loads the lexer
// configuration of a language. This stand-in has no lexers: it keeps the name of the language.
namespace ScintillaNET
{
    public class ConfigurationManager
    {
        public string Language { get; set; }
    }
}
