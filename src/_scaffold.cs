namespace quavono {
}
