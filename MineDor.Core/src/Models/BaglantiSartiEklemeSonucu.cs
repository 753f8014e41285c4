/*
 * Carries an add operation's status plus optional text and message.
 */
namespace MineDor.Core.Models;

public sealed record BaglantiSartiEklemeSonucu(
	BaglantiSartiEklemeDurumu Durum,
	string? Metin,
	string? Mesaj);
