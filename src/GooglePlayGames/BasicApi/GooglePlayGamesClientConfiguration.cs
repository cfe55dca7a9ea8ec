/*
 * Delegate types for a received invitation with an auto-accept flag, and for a byte-buffer
 * transform whose flag selects whether to encrypt.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
	public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);

	public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
