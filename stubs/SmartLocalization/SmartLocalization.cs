// Stand-in for Smart Localization (a localization library): the namespace only; imported, nothing used.
namespace SmartLocalization { }
