/*
 * Declares the data-free open-map message, exposing one shared static instance, and a generator
 * asset created from the map messages submenu of the editor's Create menu.
 */
using UnityEngine;
using SmartLocalization;
using Zaltarex.Messages;
using UnityEngine.UI;
using Amazon;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex;

namespace Product
{
    [CreateAssetMenuAttribute(menuName = "Hopeless Heroes/Map/Messages/Open Map", fileName = "OpenMapMessage")]
	public class OpenMapMessageGenerator : MessageGeneratorPredicateNoParameters<OpenMapMessage>
	{
		
	}

	public class OpenMapMessage
	{
		public static readonly OpenMapMessage instance = new OpenMapMessage();
	}
}
