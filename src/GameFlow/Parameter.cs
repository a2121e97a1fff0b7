/*
 * A variable that a program or a component exposes as one of its parameters. It holds and
 * converts its value exactly as a Variable does, so every variable action also works on it.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    public class Parameter : Variable
    {
    }
}
