#!/bin/sh
# Stand-in for the OpenSSL that 146's CertificateRenewal (renew client certificate screen) was written for: it runs
# "openssl pkcs12 -export" and reads the result with X509Certificate2, and Mono cannot read OpenSSL 3's default
# PKCS#12 (AES, PBKDF2). This gives that command the SHA1/3DES form Mono reads; every other command runs as given.
# Point the screen's OpenSSL path (setting FORenewCer, OpenSSLPath) at this file.
if [ "$1" = pkcs12 ] && [ "$2" = -export ]; then exec openssl "$@" -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1; fi
exec openssl "$@"
