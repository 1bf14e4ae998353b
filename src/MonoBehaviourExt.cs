/*
 * Base script that raises OnDestroyEvent with itself when destroyed; subclasses overriding
 * OnDestroy must call the base to keep this.
 */
using System;
using UnityEngine;

public class MonoBehaviourExt : MonoBehaviour
{
    public event Action<MonoBehaviourExt> OnDestroyEvent;

    protected virtual void OnDestroy()
    {
        if (OnDestroyEvent != null)
        {
            OnDestroyEvent(this);
        }
    }
}
