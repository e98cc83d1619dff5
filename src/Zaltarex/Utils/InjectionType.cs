/*
 * Flags with power-of-two values that combine, e.g. Name|HierarchyBelow gives 0x0A.
 */
using System;

namespace Zaltarex.Utils {
  [Flags]
  public enum InjectionType {
    Assets = 0x01,
    Name = 0x02,
    HeirarchyAbove = 0x04,
    HierarchyBelow = 0x08,
    HierarchySiblings = 0x10,
    HierarchyAny = 0x20,
  }
}
