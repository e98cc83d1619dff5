/*
 * Delegate that takes one Spine Event and is declared in the playables namespace.
 */
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

namespace Spine.Unity.Playables {
	public delegate void SpineEventDelegate (Event e);
}
