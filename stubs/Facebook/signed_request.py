#!/usr/bin/env python3
"""Stand-in for Facebook's canvas: prints a signed_request for the user id given, signed with the
FacebookAppSecret of src/ElriNix/Web.config. Usage: stubs/Facebook/signed_request.py 100001"""
import base64, hashlib, hmac, json, os, re, sys, time

config = open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "../../src/ElriNix/Web.config")).read()
secret = re.search(r'key="FacebookAppSecret" value="([^"]*)"', config).group(1)
b64 = lambda data: base64.urlsafe_b64encode(data).rstrip(b"=").decode()
payload = b64(json.dumps({"algorithm": "HMAC-SHA256", "issued_at": int(time.time()), "user_id": sys.argv[1]}).encode())
print(b64(hmac.new(secret.encode(), payload.encode(), hashlib.sha256).digest()) + "." + payload)
