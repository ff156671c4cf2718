using System;
using VELTEVAN.Tippee;

namespace TippeeClientExample {
    /// <summary>
    /// Does a host program's part: asks Tippee, from the install folder in the registry
    /// (HKLM\Software\RaldaRo, InstallDir), to show a tip.
    /// Usage: TippeeClientExample chmFile tipFile [Advice|Warning]
    /// </summary>
    static class Program {
        static void Main(string[] args) {
            var category = args.Length > 2
                ? (TippeeForm.TipCategory)Enum.Parse(typeof(TippeeForm.TipCategory), args[2], true)
                : TippeeForm.TipCategory.Advice;
            TippeeClient.ShowTip(args[0], args[1], category);
        }
    }
}
