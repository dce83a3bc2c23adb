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
namespace Infragistics.Win.UltraWinToolbars { }
