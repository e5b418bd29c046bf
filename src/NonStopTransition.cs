/*
 * Declares global delegate types for transition callbacks: a plain action, one taking a float
 * delta, and a boolean test.
 */
using UnityEngine;
using DG.Tweening;
using com.beltelor.LORVARELLib.Extensions;

public delegate void NSM_TransitionDelegate();
public delegate void NSM_TransitionDelegatePos(float delta);
public delegate bool NSM_TransitionTestDelegate();
