//----------------------------------------
// STAND-IN : CodePPC.General.Tools, outil tiers du Pocket PC absent de tout registre.
//  Seul CreateShortcut, appelé par frmMain, est là. Il écrit pour de vrai le raccourci
//  Windows CE : un fichier texte qui contient la longueur de la commande, '#', puis
//  la commande (par exemple 13#"\a\b.exe" 12).
//----------------------------------------
namespace CodePPC.General
{
    public class Tools
    {
        public static void CreateShortcut(string strLinkFile, string strCommand)
        {
            System.IO.File.WriteAllText(strLinkFile, strCommand.Length + "#" + strCommand);
        }
    }
}
