using UnityEngine;
using UnityEngine.UI;

namespace Zaltarex.Engagement.Screencast {
  // We don't want class names to start with numbers so
  // we add "P" before permission.
  // More information on getting the permissions: http://answers.unity.com/answers/1133535/view.html
  public enum AndroidPermission {
      You,
      Should,
      Add,
      The,
      Android,
      Permissions,
      Plugin,
      If,
      Youd,
      Like,
      To,
      See,
      D,
      Actual,
      Values,
      Of,
      This,
      Enum,
      /// <summary>
      /// P1 to P10 take values 18 to 27, after eighteen implicit members. C# identifiers cannot
      /// start with a digit, hence the leading P.
      /// </summary>
      P1,
      P2,
      P3,
      P4,
      P5,
      P6,
      P7,
      P8,
      P9,
      P10
  }
}
