/*
 * Serializable pairing of a GameObject with an enabled flag, default true.
 */
using System;
using UnityEngine;

namespace TouchControlsKit
{
    [Serializable]
    public class Receiver
    {
        public GameObject receiver;
        public bool enabled = true;
    }
}
