using System;

// Does the engine's part of a start: the game data is loaded, the player's save is read (a new
// player's is written first), the state is printed and saved again.
CSVData.Load();
UserData userData = UserData.Instance;
userData.LoadAll();
userData.UpdateCostumeEquip();

Console.WriteLine("Map: " + userData.GetMapName());
Console.WriteLine("Dress: " + userData.GetDress());
Console.WriteLine("Level: " + userData.level);
Console.WriteLine("Tap power: " + userData.coinPower);
Console.WriteLine("Bonus: " + userData.bonus);
Console.WriteLine("Rebirth points now: " + userData.GetRebirthPointNow());
Console.WriteLine("Login count: " + userData.statistics.LoginCount);
Console.WriteLine("Started: " + Defines.GetTimeNow(userData.statistics.StartTime));

userData.Save();
