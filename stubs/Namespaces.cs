// Stand-in for the GeneXus runtime: the namespaces that src/ imports and uses nothing from.
namespace GeneXus.Resources { }
namespace GeneXus.XMLSerialize { }
namespace GeneXus.Metadata { }
namespace GeneXus.Cryptography { }
namespace GeneXus.Data.ADO { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Data.Legacy { }
namespace GeneXus.Data.Undo { }
namespace GeneXus.Reorg { }
namespace GeneXus.Web.Notifications { }
namespace GeneXus.XML { }
namespace GeneXus.Search { }
namespace GeneXus.Window { }
namespace GeneXus.WebControls { }
namespace Artech.Security { }
