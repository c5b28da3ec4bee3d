// Stand-in for the maker's framework (DALTATO): namespaces that callers import but take nothing from.
namespace DALTATO.ArchitectureBase.IDataContext { internal static class NamespaceMarker { } }
namespace DALTATO.ArchitectureBase.Entities { internal static class NamespaceMarker { } }
namespace DALTATO.ExtensionMethods.Files { internal static class NamespaceMarker { } }
namespace DALTATO.ExtensionMethods.File { internal static class NamespaceMarker { } }
namespace DALTATO.ExtensionMethods.SearchCriteria { internal static class NamespaceMarker { } }
namespace DALTATO.ExtensionMethods.LinqExtensions { internal static class NamespaceMarker { } }
namespace DALTATO.Dapper.TransactionManagmentPattern { internal static class NamespaceMarker { } }
namespace DALTATO.Helpers { internal static class NamespaceMarker { } }
namespace DALTATO.DAL { internal static class NamespaceMarker { } }
namespace DALTATO.BLL { internal static class NamespaceMarker { } }
