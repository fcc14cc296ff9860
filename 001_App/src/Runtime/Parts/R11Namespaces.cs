// Namespaces that R1-1's files name in `using` lines and that other parts' folders declare: an empty declaration
// lets those lines resolve before those folders join the build (it merges with them once they do).
namespace DocumentFileTypes { }
namespace SolidWorksDocumentTools { }
namespace SolidWorksDocumentTools2 { }
namespace ComponentSuppression { }
namespace TemplateEngine { }
namespace GridRecords { }
namespace TableTools { }
namespace SolidWorksPropertyTools { }
namespace TextBoxUtilities { }
namespace DataTableTools { }
namespace TreeNodeExport { }
