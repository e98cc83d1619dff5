// Namespaces the game's files import without using anything from them.
namespace Zaltarex.Parameters { }
namespace Zaltarex.UI.Animations { }
namespace Product.Meta { }
namespace Product.Settings.Boss { }
namespace Zaltarex.Settings { }
namespace Zaltarex.UI.Widgets { }
