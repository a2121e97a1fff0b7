/*
 * A program that runs its actions each time its GameObject is activated (a program starts over
 * whenever it is enabled). Objects that start inactive are registered as listeners before they
 * are activated: their OnActivate programs are enabled, so activating the object runs them.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("GameFlow/On Activate")]
    public class OnActivate : Program
    {
        public static void RegisterInactiveAsListener(GameObject gameObject)
        {
            if (gameObject == null || gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (OnActivate listener in gameObject.GetComponentsInChildren<OnActivate>())
            {
                listener.enabled = true;
            }
        }

        public static void RegisterAllInactiveAsListeners()
        {
            foreach (GameObject gameObject in Resources.FindObjectsOfTypeAll<GameObject>())
            {
                RegisterInactiveAsListener(gameObject);
            }
        }
    }
}
