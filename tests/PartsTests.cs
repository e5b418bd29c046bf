/*
 * Exercises RotateAnimation through its Unity messages with a fixed frame time, and checks that
 * the ad network listeners turn SDK callbacks into C# events.
 */
using System;
using Assets.Code.Utils;
using com.beltelor.LORVARELGame.AdNetworks;
using UnityEngine;
using Xunit;

public class PartsTests {
  [Fact]
  public void rotateAnimationTurnsAndResets() {
    var shine = FirstScene.add<RotateAnimation>("shine");
    var initial = Quaternion.Euler(new Vector3(0, 30, 0));
    shine.transform.localRotation = initial;
    shine.rotation = new Vector3(0, 0, 90);
    // Start is sent after the initial rotation is set, so that rotation is the one reset() later
    // returns to.
    shine.gameObject.SendMessage("Start");
    Time.deltaTime = 0.5f;
    shine.gameObject.SendMessage("Update");
    // With rotation (0, 0, 90) and deltaTime 0.5, one Update adds 45 degrees about Z after the
    // initial rotation. Comparing ToString output avoids exact float equality of quaternions.
    Assert.Equal((initial * Quaternion.Euler(new Vector3(0, 0, 45))).ToString(), shine.transform.localRotation.ToString());
    shine.reset();
    Assert.Equal(initial.ToString(), shine.transform.localRotation.ToString());
  }

  [Fact]
  public void adListenersRaiseTheirEvents() {
    var raised = "";
    // Each handler appends its name and a space, so the final string records which events fired
    // and in what order.
    Action raise(string name) => () => raised += name + " ";
    var presage = new OGuryAdListener();
    presage.onAdNotFound += raise("notFound");
    presage.onAdFound += raise("found");
    presage.onAdClosed += raise("closed");
    var events = new StartAppAdEventListener();
    events.receiveAd += raise("receive");
    events.failedToReceiveAd += raise("failed");
    var display = new StartAppAdDisplayListener();
    display.onAdHidden += raise("hidden");
    display.onAdDisplayed += raise("displayed");
    display.onAdClicked += raise("clicked");
    void callAll() {
      presage.OnAdNotFound(); presage.OnAdFound(); presage.OnAdClosed();
      events.onReceiveAd(); events.onFailedToReceiveAd();
      display.adHidden(); display.adDisplayed(); display.adClicked();
    }
    callAll();
    Assert.Equal("notFound found closed receive failed hidden displayed clicked ", raised);

    (presage, events, display) = (new OGuryAdListener(), new StartAppAdEventListener(), new StartAppAdDisplayListener());
    callAll();
  }
}
