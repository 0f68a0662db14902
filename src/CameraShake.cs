/*
 * Shakes a transform by jittering its local position around the position captured on enable, for
 * as long as the countdown set by shakeCam stays positive.
 */
using System;
using UnityEngine;

	public class CameraShake:Singleton<CameraShake>
	{
		public Transform camTransform;

		//camara sacudida 
		public float shake=0;
		public float shakeAmount= 0.15f;
		public float decreaseFactor = 1.5f;
		private Vector3 originalPos;

		public void shakeCam()
		{
			shake=0.6f;
		}
		void Awake ()
		{
			if (camTransform == null) 
			{
				camTransform = GetComponent (typeof(Transform)) as Transform;
			}
		}

		void OnEnable ()
		{
			// Awake runs before OnEnable, so camTransform is already filled in here.
			originalPos = camTransform.localPosition;
		}

		void Update ()
		{					
			if (shake > 0)
			{
				camTransform.localPosition = originalPos + UnityEngine.Random.insideUnitSphere* shakeAmount;
				// Unscaled time keeps the shake going when Time.timeScale is 0. Starting at 0.6
				// and falling by 1.5 per second, the shake lasts about 0.4 real seconds.
				shake -=Time.unscaledDeltaTime*decreaseFactor;
					
			}
			else
			{
				shake =0f;
				// This reset runs every idle frame, so any local position set elsewhere is
				// overwritten on the next frame.
				camTransform.localPosition = originalPos;
			}
		}
}
