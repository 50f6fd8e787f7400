/*
 * Polls the mouse on each ticker tick and raises OnMouseMoved when the screen position changes;
 * WorldPosition turns the cursor into a world point by casting a camera ray against a layer mask.
 */
using UnityEngine;
using System;
using UniPlay.Core.Model;
using UniPlay.Core.Ticking;
using UniPlay.Core.Time;

namespace Code.Input
{
    public class MouseInputModel : IMouseInputModel
    {
        private readonly Camera m_camera;
        private Vector3 m_lastMousePosition;
        private readonly LayerMask m_raycastMask;


        public event Action<MouseInputModel> OnMouseMoved;

        public MouseInputModel(ITicker ticker, Camera camera, LayerMask raycastMask)
        {

            this.m_camera = camera;
            this.m_raycastMask = raycastMask;

            ticker.AddDelegate(OnTick);
        }


        private void OnTick(ITime time)
        {
            // A squared threshold of 0.01 means a move of more than 0.1 pixels; the stored
            // position starts at zero, so the first tick with the cursor elsewhere fires.
            if ((UnityEngine.Input.mousePosition - m_lastMousePosition).sqrMagnitude > 0.01f)
            {
                m_lastMousePosition = UnityEngine.Input.mousePosition;
                OnMouseMoved?.Invoke(this);
            }
        }

        public Vector3 WorldPosition
        {
            get
            {
                var position = UnityEngine.Input.mousePosition + new Vector3(0, 0, 20);
                var worldPoint = m_camera.ScreenToWorldPoint(position);

                // The ray runs from the camera through the cursor's point 20 units deep.
                var ray = new UnityEngine.Ray(m_camera.transform.position,
                    (worldPoint - m_camera.transform.position).normalized);

                RaycastHit hit;
                if (UnityEngine.Physics.Raycast(ray, out hit, 2000, m_raycastMask))
                {
                    return hit.point;
                }

                // With no hit on the mask, returns the point 2000 units along the ray.
                return ray.origin + ray.direction * 2000;
            }
        }
    }
}
