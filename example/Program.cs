using System;
using System.Collections.Generic;
using Stubs;
using Toram.Client;
using Toram.Client.Command;
using Toram.Common.Communication;
using Toram.Common.Operations.Mail;
using Toram.Common.Operations.Main.PetStorage;
using Toram.Gm.Operations;

// A client command, sent through a Game on the stand-in for the game server connection.
var connection = new GameServerConnection();
var game = new Game(connection) { AvatarUuid = 1001 };
PetOperations.PetStorageTake(game, 2, 5, new PetStorageItemData { Id = 300, Location = 7 });
var sent = connection.Operations[0];
var take = new PetStorageTakeItem(sent.Parameters);
Console.WriteLine($"server got operation {sent.Code}/{take.SubCode}: PetStorageTakeItem PetIndex={take.PetIndex} BagId={take.BagId} ItemId={take.ItemId} Location={take.Location}");

// A GM command carrying one payload.
var payload = new GmGetGold { Gold = 50000 };
var command = new GmCommand { AvatarUuid = 1001, CommandId = payload.Code, CommandData = payload.GetValue() };
var received = new GmCommand(command.GetPacket());
var gold = new GmGetGold(received.CommandData);
Console.WriteLine($"server got GM command {received.CommandId} for {received.AvatarUuid}: GmGetGold Gold={gold.Gold}");

// A mailbox page with two mails, sent compressed.
var page = new GetMailboxResponse
{
	MessageCount = new Dictionary<int, int> { { 0, 2 } },
	MailList = new[] { new MailData(), new MailData() },
};
var mailbox = new GetMailboxResponse(page.GetPacket());
Console.WriteLine($"client got mailbox page: {mailbox.MessageCount[0]} messages, {mailbox.MailList.Length} mails");
