/*
 * Drives a set of ChannelControl values frame by frame: each Update call advances one step of the
 * pattern chosen by MacroType and writes the new values with SetValue. Channels come either as a
 * flat list or as groups that move together. Each constructor fills only one of the two lists and
 * leaves the other null, and each branch tests _channels first. The counters below persist between
 * calls, so the caller sets the speed by how often it calls Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FirmwareTool.FixtureControls {
  public class Macro {
    List<ChannelControl> _channels;
    List<List<ChannelControl>> _channelGroups;
    MacroType _macroType;
    public string Name { get; set; }
    public Macro(List<ChannelControl> channels, MacroType type) {
      _channels = channels;
      _macroType = type;
    }

    public Macro(List<List<ChannelControl>> channelGroups, MacroType type) {
      _channelGroups = channelGroups;
      _macroType = type;
    }

    /// <summary>
    /// val is the fade level, from 0 to 255; pos is the index of the next channel or group to
    /// become _curChannel.
    /// </summary>
    int val = 0;
    int pos = 0;
    bool directionUp = true;
    ChannelControl _curChannel = null;
    int shift = 0;
    double phase = 0;
    public void Update() {
      // A new current channel is picked only when none is set. FADETOFROM clears it after each
      // fade, so pos steps to the next channel once per full fade. For groups, the group's first
      // control stands for the whole group.
      if(_curChannel == null) {
        if(_channels!= null) { 
          _curChannel= _channels[pos];
          pos++;
          if(_channels.Count<=pos) {
            pos = 0;
          }
        } else {
          _curChannel = _channelGroups[pos][0];
          pos++;
          if(_channelGroups.Count <= pos) {
            pos = 0;
          }
        }
      }
      switch(_macroType) {
        case MacroType.SINE:
          if(_channels != null) {
            // distribute channels on a sine wave
            var count = _channels.Count;
            // b maps the count positions onto one sine period, so x/b runs from 0 to 2π. Example:
            // count 4 gives b≈0.64, and x=1 gives sin(π/2)=1 and a value of (1+1)*127=254.
            var b = (double) count / (2 * Math.PI);
            for(var i = 0; i < count; i++) {
              var x = shift + i + phase;
              // shift and i are both below count, so one subtraction keeps x in [0, count).
              if(x >= count) {
                x -= count;
              }
              _channels[i].SetValue((int)((Math.Sin(x / b) + 1) * 127));
            }
            // The phase moves 0.1 per call, so the wave shifts one position every 10 calls. shift
            // wraps at count.
            phase = Math.Round(phase + 0.1, 1);
            if(phase >= 1) {
              phase = 0;
              shift += 1;
            }
            if(shift == count) {
              shift = 0;
            }
          } else {
            // This is the same wave as above, but every control in group i gets group i's value.
            var count = _channelGroups.Count;
            var b = (double) count / (2 * Math.PI);
            for(var i = 0; i < count; i++) {
              var x = shift + i + phase;
              if(x >= count) {
                x -= count;
              }
              foreach (var gchan in _channelGroups[i]) {
                gchan.SetValue((int)((Math.Sin(x / b) + 1) * 127));
              }
            }
            phase = Math.Round(phase + 0.1, 1);
            if(phase >= 1) {
              phase = 0;
              shift += 1;
            }
            if(shift == count) {
              shift = 0;
            }
          }
          break;
        case MacroType.FADETOFROM:
          // Only the current channel fades; all the others are held at 0.
          if(_channels != null) { 
            foreach(var channel in _channels) {
              if(_curChannel == channel) {
                channel.SetValue(val);
              } else {
                channel.SetValue(0);
              }
            }
          } else {
            foreach(var channels in _channelGroups) {
              // A group matches by its first control, the one Update picked from it.
              if(_curChannel == channels[0]) {
                foreach(var c in channels) {
                  c.SetValue(val);
                }
              } else {
                foreach(var c in channels) {
                  c.SetValue(0);
                }
              }
            }
          }
          // val climbs by 1 per call up to 255, then falls back to 0. At 0 the current channel is
          // cleared, so the next Update picks the following one. One cycle takes 512 calls, with
          // 255 written twice.
          if(directionUp) {
            val++;
            if(val > 255) {
              val = 255;
              directionUp = !directionUp;
            }
          } else {
            val--;
            if(val < 0) {
              val = 0;
              directionUp = !directionUp;
              _curChannel = null;
            }
          }
          break;
        case MacroType.FADETOFROMALL:
          // Unlike FADETOFROM, val steps before it is written, and every control gets the same
          // value.
          if(directionUp) {
            val++;
            if(val > 255) {
              val = 255;
              directionUp = !directionUp;
            }
          } else {
            val--;
            if(val < 0) {
              val = 0;
              directionUp = !directionUp;
            }
          }
          // The ?? operator uses the flat list when there is one, and otherwise flattens all the
          // groups into one sequence.
          foreach (var channel in _channels ?? _channelGroups.SelectMany(g => g)) {
            channel.SetValue(val);
          }
          break;
        case MacroType.STATICMAX:
          foreach(var channel in _channels ?? _channelGroups.SelectMany(g => g)) {
            channel.SetValue(255);
          }
          break;
        case MacroType.STATICMIN:
          foreach(var channel in _channels ?? _channelGroups.SelectMany(g => g)) {
            channel.SetValue(0);
          }
          break;
        // FADEUP and FADEDOWN change nothing.
        case MacroType.FADEUP:
        case MacroType.FADEDOWN:
          break;
      }
    }
  }
}
