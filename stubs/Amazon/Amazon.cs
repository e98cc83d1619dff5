// Stand-in for the Amazon SDK: the namespace only; imported, nothing used.
namespace Amazon { }
