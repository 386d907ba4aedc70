/// <summary>
/// Four named values; None comes first, so default(MovementTransferOnJump) is None.
/// </summary>
public enum MovementTransferOnJump
{
    None,
    InitTransfer,
    PermaTransfer,
    PermaLocked,
}
