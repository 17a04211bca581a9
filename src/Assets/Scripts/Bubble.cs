/*
 * Pairs a bubble GameObject with its sprite and keeps the starting sprite read-only while the
 * current one can change.
 */
using UnityEngine;

namespace Assets.Scripts
{
	internal class Bubble
	{
		public GameObject GameObject;
		public Bubble(GameObject gameObject, Sprite material)
		{
			GameObject = gameObject;
			OriginalBubbleMaterial = BubbleMaterial = material;
		}

		public Sprite BubbleMaterial { get; set; }
		public Sprite OriginalBubbleMaterial { get; private set; }
	}
}
