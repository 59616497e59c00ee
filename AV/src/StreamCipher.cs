/// <summary>
/// XORs a byte array in place with a keystream built from three key bytes and the data length, and
/// returns that same array.
/// </summary>
internal static class StreamCipher {
  public static byte[] XorStream(byte[] key, byte[] data) {
    var seed = key[1];
    int length = data.Length;
    byte previous = (byte) (length + 11 ^ seed + 7);
    var state = (key[0] | (uint) key[2] << 8) + ((uint) previous << 3);
    ushort random = 0;
    for (var i = 0; i < length; i++) {
      if ((i & 1) == 0) {
        state = state * 214013u + 2531011u;
        random = (ushort)(state >> 16);
      }
      byte mask = (byte) random;
      random = (ushort) (random >> 8);
      var current = data[i];
      // previous holds the byte before it was changed, so each output byte depends on the input
      // byte before it.
      data[i] = (byte) (current ^ seed ^ (uint)previous + 3u ^ mask);
      previous = current;
    }
    return data;
  }
}
