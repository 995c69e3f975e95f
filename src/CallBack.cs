/*
 * Delegate type for a callback that takes no arguments and returns nothing.
 */
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;

public delegate void CallBack();
