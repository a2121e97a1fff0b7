/*
 * Random values for the actions: vectors with each component between the matching components of
 * min and max, and points inside a collider's space (a box by its center and size, turned and
 * scaled by its Transform; a sphere by its center and radius, scaled like the collider's bounds;
 * any other collider by its world bounds). All draws go through UnityEngine.Random, so
 * SetRandomSeed makes them repeatable.
 */
using UnityEngine;

namespace GameFlow
{
    public static class RandomUtils
    {
        public static Vector3 GetRandomVector3(Vector3 min, Vector3 max)
        {
            return new Vector3(Random.Range(min.x, max.x), Random.Range(min.y, max.y), Random.Range(min.z, max.z));
        }

        public static Vector2 GetRandomVector2(Vector2 min, Vector2 max)
        {
            return new Vector2(Random.Range(min.x, max.x), Random.Range(min.y, max.y));
        }

        public static Vector3 GetRandomPointInCollider(BoxCollider collider)
        {
            Vector3 extents = collider.size * 0.5f;
            Vector3 local = collider.center + GetRandomVector3(-extents, extents);
            return collider.transform.TransformPoint(local);
        }

        public static Vector3 GetRandomPointInCollider(SphereCollider collider)
        {
            float radius = collider.bounds.extents.x;
            return collider.transform.TransformPoint(collider.center) + Random.insideUnitSphere * radius;
        }

        public static Vector3 GetRandomPointInCollider(Collider collider)
        {
            var box = collider as BoxCollider;
            if (box != null) return GetRandomPointInCollider(box);
            var sphere = collider as SphereCollider;
            if (sphere != null) return GetRandomPointInCollider(sphere);
            Bounds bounds = collider.bounds;
            return GetRandomVector3(bounds.min, bounds.max);
        }
    }
}
