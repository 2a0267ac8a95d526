//----------------------------------------
// STAND-IN : LzReload.exe, programme compagnon de l'installation sur le Pocket PC,
//  absent de ces sources. Program.Main le lance à la fermeture de la fenêtre ;
//  ici il ne fait rien et rend 0.
//----------------------------------------
namespace LzReload
{
    static class Program
    {
        static int Main()
        {
            return 0;
        }
    }
}
