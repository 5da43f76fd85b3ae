/*
 * Counting semaphore on the instance's monitor: P, or WaitOne, blocks until the count is positive
 * and then takes one; V, or AddOne, adds one and wakes a single waiter.
 */
using System;
using System.Threading;

namespace quavono {
  public class Semaphore {
    private int _count;

    // Create a Semaphore with an initial count of 1.
    public Semaphore() : this(1) {}

    // Create a Semaphore with an specified initial count.
    public Semaphore (int count) {
      if (count < 0) {
        throw new ArgumentException("Semaphore must have a count of at least 0.", "count");
      }
      _count = count;
    }
    
    public void AddOne() {
      V();
    }
    
    public void WaitOne() {
      P();
    }

    public void P() {
      lock (this) {
        // The loop checks again after each wake, because another thread may take the count first.
        while (_count <= 0) {
          Monitor.Wait(this);
        }
        --_count;
      }
    }

    public void V() {
      lock (this) {
        ++_count;
        Monitor.Pulse(this);
      }
    }

    /// <summary>
    /// No pulse is sent, so raising the count here does not wake a blocked P.
    /// </summary>
    public void Reset(int count) {
      lock (this) {
        _count = count;
      }
    }
  }
}
