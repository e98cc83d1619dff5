namespace Zaltarex.Server { }
