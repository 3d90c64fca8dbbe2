/*
 * Builds a TX path of two connectors and one cable, reads the path's cable gain at one frequency
 * and feeds it, negated, into a signal's compensation, then prints the gains, signal power,
 * connector types and trigger tick values. The frequency constant is shared, so the gain applies
 * to the frequency the signal targets.
 */
using System;
using System.IO;
using Keysight.InstrumentServices.Common.Domain;

// A TX signal from a head connector to a Propsim connector through one calibrated cable.
var head = new Connector { Id = ConnectorId.MMW1, Direction = Direction.TX };
var propsim = new Connector { Id = ConnectorId.RF1, Direction = Direction.TX };
// The calibration path points at MMW1_RF1.cal in the application's base directory.
var cable = new Cable
{
    InConnector = head,
    OutConnector = propsim,
    CalibrationFile = Path.Combine(AppContext.BaseDirectory, "MMW1_RF1.cal")
};

var path = new ConnectorPath { PathDirection = Direction.TX };
path.Connectors.Add(head);
path.Connectors.Add(propsim);
path.Cables.Add(cable);

const double frequencyMhz = 28000;
var cablesGain = path.GetCablesGain(frequencyMhz);
var signal = new Signal(1, Direction.TX) { TargetFrequency = frequencyMhz, TargetPower = -10 };
signal.AddCompensation(Signal.DefaultCompensation, 3);
// Negating turns gain into compensation, e.g. a cable gain of -4 dB becomes a +4 dB entry beside
// the default 3 dB one.
signal.AddCompensation("Cable loss", -cablesGain);

var trigger = new Trigger { Identifier = "DCB1_B1_UXM0", Connector = TriggerConnector.DCB1_B1_UXM0, Delay = 500, SwitchTime = 100 };

Console.WriteLine($"Cable {cable}: {cable.GetGain(frequencyMhz)} dB at {frequencyMhz} MHz");
Console.WriteLine($"{path}: cables gain {cablesGain} dB");
// The 0.### format rounds to at most three decimals, so 7.12345 prints as 7.123.
Console.WriteLine($"Signal: total compensation {signal.TotalCompensation:0.###} dB, final power {signal.FinalPower:0.###} dBm");
foreach (var connector in path.Connectors)
    Console.WriteLine($"{connector}: head {connector.IsHead()}, CIU {connector.IsCiu()}, Propsim {connector.IsPropsim()}, Andromeda {connector.IsAndromeda()}");
Console.WriteLine($"Trigger {trigger.Identifier}: DCB {trigger.DCBId}, UXM {trigger.UnitId}, delay {trigger.TicksDelay} ticks, switch time {trigger.TicksSwitchTime} ticks");
