using System;
using System.Threading;
using Jallavia.Breeze.Client.Core;
using Jallavia.Breeze.Client.Core.Commands;

// Starts BreezeRuntime (or its stand-in, stubs/BreezeRuntime), shows the first command a caller sends, and closes it.
RuntimeHelper.StartRuntime();
// Give the runtime up to five seconds to write its runtime.pid
for (var i = 0; i < 50 && !RuntimeHelper.IsRuntimeStarted(); i++) Thread.Sleep(100);
Console.WriteLine("BreezeRuntime started: " + RuntimeHelper.IsRuntimeStarted());
Console.WriteLine(new InitializeCommand().ToJson(true));
Console.WriteLine("Press any key to close BreezeRuntime.");
RuntimeHelper.Wait();
RuntimeHelper.CloseRuntime();
