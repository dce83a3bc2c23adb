// Namespaces of the maker's other libraries that the program's files only name in a using
// directive; nothing in them is used, so each is an empty declaration.
namespace Hand.Common27 { }
namespace Hand.Fendevio.Common { }
namespace DenshiMaster2 { }
namespace Hand.Fendevio.FendevioCommon { }
namespace Hand.Fendevio.FendevioShared { }
namespace Hand.Fendevio.FendevioShared.FendevioSchemaCheck { }
namespace Hand.Fendevio.Sch { }
namespace Hand.Fendevio.Lambda.Miscs { }

// Types of the maker's e-filing master and depreciation libraries that the program's files name
// only as the target of a using alias; nothing of them is used.
namespace Hand.Fendevio.DenshiMaster
{
    class Encoder { }
    class Decoder { }
    class EnumConverter { }
    class EnumUtility { }
}
namespace Hand.Fendevio.GenkaData
{
    class GenkaData { }
}
namespace Hand.Fendevio.Athena.DenshiMaster2
{
    /// <summary>
    /// 電子申告のマスター（Master.xml）。マスターはこのリポジトリに無く、その財務諸表の様式は
    /// XBRLHinagata.txt（XBRLManager が読みます）が代わりをします。
    /// </summary>
    public static class MasterFileLibrary
    {
        /// <summary>
        /// マスターの版（代わりの財務諸表の様式の版）
        /// </summary>
        public static string GetMasterFileVersion()
        {
            return Hand.Fendevio.Hojin27.XBRLManager.HinagataVersion;
        }
    }
}
