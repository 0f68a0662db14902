/*
 * Cycles a renderer's material colour from blue through green and yellow to red with DOTween, each
 * step a 0.2-second blendable tween whose completion starts the next.
 */
using UnityEngine;
using DG.Tweening;

	public class BlendColorSC: MonoBehaviour
	{
		public Color RedCube;
		public Color YellowCube;
		public Color GreenCube;
		public Color BlueCube;
		public Renderer rend;
		public void turnRed(){
			// turnRed queues itself on completion, so once red is reached it re-tweens to red
			// every 0.2 seconds.
			rend.material.DOBlendableColor (RedCube, 0.2f)
				.OnComplete(turnRed);
		}
		public void turnYellow()
		{
			rend.material.DOBlendableColor (YellowCube, 0.2f)
				.OnComplete(turnRed);
		}
		public void turnGreen(){
			rend.material.DOBlendableColor (GreenCube, 0.2f)
				.OnComplete(turnYellow);
		}
		public void turnBlue(){
			rend.material.DOBlendableColor (BlueCube, 0.2f)
				.OnComplete(turnGreen);
		}

		void Start ()
		{
			turnBlue();
		}
		void Update ()
		{
		
		}
}
