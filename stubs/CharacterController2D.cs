// Stand-in for Prime31's CharacterController2D (not the library): move(delta) moves the object and
// lands it on colliders of platformMask below it, setting isGrounded and raising
// onControllerCollidedEvent with that hit; velocity is the last move over deltaTime.
using System;
using UnityEngine;

namespace Prime31
{
    public class CharacterController2D : MonoBehaviour
    {
        public LayerMask platformMask;
        public float skinWidth = 0.02f;

        [field: NonSerialized]
        public event Action<RaycastHit2D> onControllerCollidedEvent;

        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }

        public void move(Vector3 deltaMovement)
        {
            isGrounded = false;
            var box = GetComponent<BoxCollider2D>();
            if (deltaMovement.y <= 0 && box)
            {
                // Three rays down from just inside the bottom edge, as long as the fall.
                Bounds b = box.bounds;
                RaycastHit2D nearest = default;
                for (int i = 0; i < 3; i++)
                {
                    float x = b.min.x + skinWidth + (b.size.x - 2 * skinWidth) * i / 2;
                    var hit = Physics2D.Cast(new Vector2(x, b.min.y + skinWidth), Vector2.down, skinWidth - deltaMovement.y, platformMask, box);
                    if (hit && (!nearest || hit.distance < nearest.distance)) nearest = hit;
                }
                if (nearest)
                {
                    deltaMovement.y = skinWidth - nearest.distance;
                    isGrounded = true;
                    onControllerCollidedEvent?.Invoke(nearest);
                }
            }
            transform.position += deltaMovement;
            velocity = deltaMovement / Time.deltaTime;
        }
    }
}
